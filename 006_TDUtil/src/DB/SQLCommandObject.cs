/*
 * Pairs SQL text with parameters for DBCommon.ExecuteSql. Parameters starts as an empty list.
 */
using System.Collections.Generic;

namespace TDUtil.DB
{
    public class SQLCommandObject
    {
        public string SQL { get; set; }
        public List<SQLParameterObject> Parameters { get; set; }

        public SQLCommandObject()
        {
            Parameters = new List<SQLParameterObject>();
        }
    }
}
