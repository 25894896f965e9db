/*
 * Process-wide static holders for the settings and debug log rules shared by every logger.
 */
namespace VeltaRel.Global
{
    public static class  TDUtilGlobalData
    {
        public static TDUtilGlobalSettingClass Setting = new TDUtilGlobalSettingClass();

        public static DebugLogRuleClass LogRule = new DebugLogRuleClass();
    }
}
