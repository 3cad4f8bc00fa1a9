/*
 * Pairs a remote and a local path as two settable strings.
 */
namespace prirofen
{
    class FileLocation
    {
        public string Remote { get; set; }
        public string Local { get; set; }

        public FileLocation()
        {

        }
    }
}
