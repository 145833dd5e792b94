/*
 * Ignores the assembly and type names read from the stream and always binds to T.
 */
using System;

namespace Evdavex.Client.Office.Core.BL.SerializationBinders
{
    public class SerializationBinderGeneric<T> : System.Runtime.Serialization.SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            return typeof(T);
        }
    }
}
