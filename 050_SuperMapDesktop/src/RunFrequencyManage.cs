/*
 * RunFrequencyManage adds no members and takes all its behaviour from UserInfoManage.
 */
namespace SuperMap.Desktop
{
    internal class RunFrequencyManage : UserInfoManage
    {
        public RunFrequencyManage()
        {
        }
    }
}
