/*
 * Declares RunEfficiencyManage, a UserInfoManage subclass that adds only a parameterless
 * constructor.
 */
namespace SuperMap.Desktop
{
    class RunEfficiencyManage : UserInfoManage
    {
        public RunEfficiencyManage()
            : base()
        {
        }
    }
}
