/*
 * Holds one shared CwKeyer, built at type initialization and returned by every Instance read.
 */
using System.Security.Cryptography;

namespace RadioControl
{
    public class InstanceHolder
    {
        public static readonly CwKeyer EagerInstance = new CwKeyer(); 
        public static CwKeyer Instance => EagerInstance; 
        public InstanceHolder() 
        {
            
        } 
    } 
}
