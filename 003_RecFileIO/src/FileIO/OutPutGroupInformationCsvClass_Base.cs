/*
 * Writes a list of group records through the inherited OutPutMasterCsv, using the given path and
 * type, and records a success or failure code in MsgObj.
 */
using System.Collections.Generic;

using TDUtil.FileIO;
using VeltaRel.FileIO;
using VeltaRel.Global;
using RecCore.Global;
using RecCore.Object;

namespace RecFileIO.FileIO
{
    public class OutPutGroupInformationCsvClass_Base : OutPutMasterCsvBase
    {
        /// <summary>
        /// グループ情報格納用csv
        /// </summary>
        /// <param name="objs">グループ情報リスト</param>
        /// <returns></returns>
        public virtual bool OutPutGroupInformationCsv(List<GroupObject> objs, string fullPath, int type)
        {
            bool ret;
            // The boolean result is passed through unchanged; only MsgObj.cd differs, 65501011 on
            // success and 65501024 on failure.
            if (OutPutMasterCsv(objs, fullPath, type))
            {
                MsgObj.cd = 65501011;
                ret = true;
            }
            else
            {
                MsgObj.cd = 65501024;
                ret = false;
            }
            return ret;
        }
    }
}
