/*
 * Checks two VeltaRel pieces. Message tables merge into one catalogue, with the first table
 * keeping a duplicate code and the conflict reported. The system log writes coded lines under the
 * configured data folder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using VeltaRel.FileIO;
using VeltaRel.Global;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Shares the collection with ToolTests so global settings are not changed by both at once.
    /// </summary>
    [Collection("RecCoreGlobal")]
    public class VeltaRelTests
    {
        class TableA : MsgConstBasicClass
        {
            public TableA() { _msgDic.Add(1, new MsgRecordObject { msg = "A1" }); _msgDic.Add(2, new MsgRecordObject { msg = "A2" }); }
        }
        /// <summary>
        /// Key 2 overlaps TableA to force a conflict.
        /// </summary>
        class TableB : MsgConstBasicClass
        {
            public TableB() { _msgDic.Add(2, new MsgRecordObject { msg = "B2" }); _msgDic.Add(3, new MsgRecordObject { msg = "B3" }); }
        }
        class Catalogue : MsgCDClass_VeltaRel
        {
            public List<MsgObject> reported = new List<MsgObject>();
            /// <summary>
            /// Reports are captured in a list instead of being sent on, so the test can inspect
            /// them.
            /// </summary>
            public override void AddMoniorMsgEachProduct(MsgObject msg) { reported.Add(msg); }
        }

        [Fact]
        public void V2_CollectMessage_FirstTableWins_ReportsConflict()
        {
            var cat = new Catalogue();
            cat.CollectMessage(new ArrayList { new TableA(), new TableB() });
            Assert.Equal("A2", cat.GetMsgRecordObject(2).msg);
            Assert.Equal("B3", cat.GetMsgRecordObject(3).msg);
            // A code found in neither table yields null rather than throwing.
            Assert.Null(cat.GetMsgRecordObject(4));
            Assert.Equal(99901015, Assert.Single(cat.reported).cd);
            // The first word of the report carries the duplicated key, 2.
            Assert.Equal("2", cat.reported[0].word[0]);
        }

        [Fact]
        public void V1_SystemLog_WritesCodedLinesUnderDataFolder()
        {
            string data = TestData.NewFolder();
            TestData.ConfigureLog();
            var slc = new SystemLogClass();
            // The folder is set after construction, yet log files still land under it, so it is
            // read at write time.
            TDUtilGlobalData.Setting.applicationDataFolder = data;
            slc.Debug(12345671);
            slc.InfoFormat(12345672, "x");
            slc.Error(12345674, new InvalidOperationException("boom"));
            // 登録したメッセージの埋込み値がnullでも書ける
            slc.SetMessegeConst(new TableA());
            // Code 2 resolves through TableA to "A2", and a null embedded value must not stop the
            // line being written.
            slc.ErrorExceptionFormat(2, new InvalidOperationException("boom"), (object)null);
            // Shutdown flushes and closes the appenders, so the files are complete and readable.
            log4net.LogManager.Shutdown();
            string text = string.Concat(Directory.GetFiles(Path.Combine(data, "log", "system")).Select(File.ReadAllText));
            Assert.Contains("[DEBUG] 12345671|", text);
            // Format arguments appear in braces after the code and a vertical bar.
            Assert.Contains("[INFO ] 12345672|{x}", text);
            Assert.Contains("[ERROR] 12345674|", text);
            Assert.Contains("boom", text);
            Assert.Contains("A2", text);
        }
    }
}
