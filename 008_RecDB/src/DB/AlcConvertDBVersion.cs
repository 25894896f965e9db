/*
 * Declares a class that adds no members to the class it inherits from.
 */
using VeltaRel.FileIO;

using RecDB.Object;
using static TDUtil.DB.DBCommon;

namespace RecDB.DB
{
    public class AlcConvertDBVersion : AlcConvertDBVersion_Base
    {

    }

}
