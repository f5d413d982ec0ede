using DotNet.Model;

namespace DRARELOR.TelmeRen
{
    /// <summary>
    /// 按窗体名称查找权限列表中的模块
    /// </summary>
    public class FormNameHelper
    {
        public string formName;

        public bool MatchesFormName(BaseModuleEntity moduleEntity)
        {
            return moduleEntity.FormName == formName;
        }
    }
}
