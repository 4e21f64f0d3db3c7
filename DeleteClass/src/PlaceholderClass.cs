/*
 * Empty public class with a parameterless constructor that does nothing.
 */
using System.Configuration.Install;

namespace DeleteClass
{
    public class PlaceholderClass
    {
        public PlaceholderClass()
        {
        }
    }
}
