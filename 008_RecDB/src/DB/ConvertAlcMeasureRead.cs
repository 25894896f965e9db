using AlcNet;
using AlcNet.DBStore;
using DBCore;
using DBUtil;
using RecCore.DB;
using RecCore.DBPlug;
using RecCore.Models;

namespace RecDB.DB
{
    /// <summary>
    /// Adds no members; all conversion behavior is inherited from ConvertAlcMeasureRead_Base.
    /// </summary>
    public class ConvertAlcMeasureRead : ConvertAlcMeasureRead_Base { }
}
