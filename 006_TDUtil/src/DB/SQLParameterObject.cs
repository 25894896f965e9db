/*
 * One bound parameter: its name without "@", its DbType and its value.
 */
using System;
using System.Data;

namespace TDUtil.DB
{
    public class SQLParameterObject
    {
        public string ParameterName { get; set; }
        public DbType Type { get; set; }
        public object Value { get; set; }
    }
}
