/*
 * A package record holding an id and a name, displayed by its name.
 */
namespace DM.Library.Domain
{
    public class Package
    {
        public long Id { get; set; }
        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
