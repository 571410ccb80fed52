namespace DM.Library.Domain
{
    /// <summary>
    /// The kinds of script; the names are the strings stored in DispatchMessageType.MessageType.
    /// </summary>
    public enum MessageTypeEnum
    {
        Event,
        Task,
        Endpoint,
        EventModule,
        TaskModule,
        EndpointModule
    }

    public enum ScriptLanguageEnum
    {
        CSharp,
        VB
    }
}
