/*
 * Read-only data room record: a numeric id plus its properties as name/value pairs, both fixed at
 * construction; the properties sequence is stored as given.
 */
using System.Collections.Generic;
using Evdavex.Client.Common.DataContainer;

namespace Evdavex.Client.Office.Core.DataContainer
{
    public class Dataroom : IDataroom
    {
        public Dataroom(int id, IEnumerable<KeyValuePair<string, object>> properties)
        {
            ID = id;
            Properties = properties;
        }

        public int ID { get; private set; }
        public IEnumerable<KeyValuePair<string, object>> Properties { get; private set; }
    }
}
