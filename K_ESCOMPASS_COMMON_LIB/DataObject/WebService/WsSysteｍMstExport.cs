/*
 * Holds three setting sequences in one object with no logic. The m in this class name is a
 * full-width character, so a reference typed with an ASCII m will not resolve to this type.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsSysteｍMstExport
    {
        public IEnumerable<UdtSettingColor> settingColor { get; set; }
        public IEnumerable<UdtBehaviorSettings> behaviorSettings { get; set; }
        public IEnumerable<UdtZennomexBehaviorSettings> ellezaBehaviorSettings { get; set; }
    }
}
