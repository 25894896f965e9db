
/*
 * Exposes ConvertAlcMeasureRead_Base under a concrete class name, adding no members.
 */
namespace RecDB.DB
{
    public class ConvertAlcMeasureRead : ConvertAlcMeasureRead_Base { }
}
