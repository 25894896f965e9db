/*
 * Mutable name/value pair; as a struct, assignment copies both fields.
 */
namespace TDUtil.Global
{
    public struct Property
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }
}
