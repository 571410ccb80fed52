namespace DM.Library.Domain
{
    /// <summary>
    /// What a run of an event script is given: the message name and its data.
    /// </summary>
    public class DispatchMessage
    {
        public string Name { get; set; }
        public string Data { get; set; }
    }
}
