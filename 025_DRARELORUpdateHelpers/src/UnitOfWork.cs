using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using DRARELOR.CyvaVik.Update;
using System.Linq;

namespace DRARELOR.Update.Helpers
{
    /// <summary>
    /// 工作单元
    /// </summary>
    public class UnitOfWork
    {
        /// <summary>
        /// 执行工作
        /// </summary>
        public static void DoWork()
        {
            if (DownConfig())
            {
                if (PermissionHelper.Validate())
                {
                    if (IsUpdate()) // 是否需要更新
                    {
                        PermissionHelper.Force();
                        MessageHelper.ShowUpdate();
                    }
                    else
                    {
                        MessageHelper.ShowNoUpdate();
                    }
                }
                else
                {
                    Thread.Sleep(1500);
                    MessageHelper.ShowUpdateInfo("你所在的省份暂未开启自动升级。");
                }
            }
            else
            {
                MessageHelper.ShowNetworkError();
                LocalConfig.SaveEntities.Clear();
            }
        }

        /// <summary>
        /// 下载配置文件
        /// </summary>
        /// <returns></returns>
        public static bool DownConfig()
        {
            try
            {
                if (string.IsNullOrEmpty(LocalConfig.ServerDownloadUrl))
                {
                    LocalConfig.GetLocalConfig();
                }
                ServerConfig.GetServerConfig();
                ProvinceConfigHelper.LoadConfig();

                WebClient client = new WebClient();
                string result = client.DownloadString(LocalConfig.ServerDownloadUrl + "//ServerConfig.xml");
                if (string.IsNullOrEmpty(result))
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                MailHelper.SendDetailMail(ex.Message);
                LogHelper.WriteException(ex, null);
                return false;
            }
        }

        /// <summary>
        /// 验证是否需要更新
        /// </summary>
        public static bool IsUpdate()
        {
            List<FileEntity> validateResult = new List<FileEntity>();

            //遍历集合
            foreach (KeyValuePair<string, List<FileEntity>> pair in ServerConfig.Entities)
            {
                FileEntity entity;
                if (pair.Value.Count == 1)
                {
                    entity = pair.Value[0];
                }
                else
                {
                    pair.Value.QuickSort(0, pair.Value.Count - 1);
                    entity = pair.Value[pair.Value.Count - 1];
                }

                //验证是否已经存在集合中
                if (LocalConfig.UpdateEntities.Exists(m => m.Name == entity.Name))
                {
                    //验证版本是否有效
                    if (VersionHelper.ValidateVersion(LocalConfig.UpdateEntities.First(m => m.Name == entity.Name).Version, entity.Version))
                    {
                        validateResult.Add(entity);
                    }
                }
                else
                {
                    validateResult.Add(entity);
                }
            }
            LocalConfig.UpdateEntities = validateResult;
            validateResult.ForEach(m =>
            {
                LocalConfig.SaveEntities.Add(new FileEntity
                {
                    Name = m.Name,
                    Version = m.Version,
                    Path = m.Path,
                    Hash = m.Hash
                });
            }
            );
            return validateResult.Count > 0;
        }

        /// <summary>
        /// 开始更新
        /// </summary>
        public static void StartUpdate()
        {
            try
            {
                FrmDownloadProcess frmDownload = new FrmDownloadProcess();

                if (frmDownload.ShowDialog() == DialogResult.Yes)
                {
                    if (SystemInfoHelper.NetworkError)
                    {
                        LocalConfig.SaveEntities.Clear();
                        MessageHelper.ShowUpdateError("网络未连接或者程序出错，升级未完成，请稍后再试。");
                    }
                    else
                    {
                        if (SystemInfoHelper.IsFileValidated)
                        {
                            MessageHelper.ShowUpdateError("更新文件未通过验证，升级未完成，请重新更新。");
                        }
                        else if (SystemInfoHelper.IsInUse)
                        {
                            MessageHelper.ShowUpdateError("文件被占用，升级未完成，请重新更新。");
                        }
                        else
                        {
                            MessageHelper.ShowUpdateSuccess();
                            ProcessHelper.Start("DRARELOR.CyvaVik");
                        }
                    }

                    LocalConfig.UpdateLocalConfig();

                    SystemInfoHelper.ContainerForm.ControlBox = true;
                }
            }
            catch (Exception ex)
            {
                MailHelper.SendDetailMail(ex.Message);
                LogHelper.WriteException(ex, null);
            }
        }
    }
}
