/*
 * Runs a queue of download jobs on the MultiTaskBll base, reporting each outcome through the
 * BaseResult passed by reference. The constructor enqueues lesson image metadata, and DoWork
 * handles each item by its exact runtime type. A LessonImgMeta item fetches the question and may
 * compute LatexData entries; for subjects other than Chinese and English these go back onto the
 * same queue. Each LatexData item then renders a formula or downloads an image into a local file.
 */
using System;
using System.Collections.Generic;
using YxBase;
using BralaRio.SynerelApi;
using System.IO;
using System.Threading;

namespace BralaRio.UtilityHelper
{
    /// <summary>
    /// 反复尝试线程任务
    /// </summary>
    public class DownLoadLessonImgMetaMultiTask : MultiTaskBll
    {
        /// <summary>
        /// 是否需要预先生成latex题目数据，目前低年级不需要，初高中需要
        /// </summary>
        public bool isNeedToPreloadLatexData = true;
        /// <summary>
        /// 需要下载题目的lessonimgMeta列表数据
        /// </summary>
        /// <param name="metalist"></param>
        public DownLoadLessonImgMetaMultiTask(List<BralaRio.SynerelApi.LessonImgMeta> metalist, bool preloadLatexData = true)
        {
            // A null or empty list leaves the queue empty; otherwise each element becomes one work
            // item.
            if (metalist != null && metalist.Count > 0)
            {
                metalist.ForEach(p => { Enqueue(p); });
            }
            isNeedToPreloadLatexData = preloadLatexData;
        }
        public override void CancelAllTask()
        {
            // The Clear also removes pending LatexData items queued by earlier questions, not only
            // the original metadata.
            AbortTask = true;
            TargetQueue.Clear();
        }
        /// <summary>
        /// 处理一次服务器返回值的业务逻辑
        /// </summary>
        protected override object DoWork(object data, ref BaseResult result)
        {
         
            if (data == null)
            {
                result.type = BaseResultType.OtherException;
                return null;
            }
            // Matching on GetType() rather than is means subclasses of these types, and any other
            // type, fall through and are returned with result left unchanged.
            if (data.GetType() == typeof(BralaRio.SynerelApi.LessonImgMeta))
            {
                GenerateDownLoadLessonImgMetaTask((BralaRio.SynerelApi.LessonImgMeta)data, ref result);
            }
            else if (data.GetType() == typeof(LatexData))
            {
                GenerateLatexRelate((LatexData)data, ref result); //生成与latexdata相关的东西
            }

            return data;
        }
        /// <summary>
        ///   计算每一道题目所需的latex公式 并将其入队列
        /// </summary>
        /// <param name="meta"></param>
        private void GenerateDownLoadLessonImgMetaTask(BralaRio.SynerelApi.LessonImgMeta meta, ref BaseResult result)
        {
            try
            {
                //题目正在进行保存操作
                if (meta.m_bSaveingImgToLocal == true)
                {
                    result.type = BaseResultType.Success;
                    return;
                }
                // For subjects other than Chinese and English the question is fetched first. When
                // preloading is off the method stops there, so these subjects never reach the
                // LaTeX step in that mode.
                if (meta.eSubject != Subject.CHINESE && meta.eSubject != Subject.ENGLISH)
                {
                    meta.GetImage(false);//下载题目，同时处理题目中的图片
                    if (this.isNeedToPreloadLatexData == false)
                    {
                        result.type = BaseResultType.Success;
                        return;
                    }
               }

                List<LatexData> dataList = new List<LatexData>();
                // LaTeX data is computed only when three conditions hold: the math LaTeX config
                // loaded, m_QuestionKbStr has text, and the question's local file is not saved
                // yet. The list is also stored on meta.mLatexDataList.
                if (Global.g_IsMathLatexConfigLoadSuccess
                    && !string.IsNullOrEmpty(meta.m_QuestionKbStr)
                    && !File.Exists(meta.m_sLocalSaveFullPath))
                                                           { 
                    meta.mLatexDataList = LatexBll.GetLatexDataList(meta.m_QuestionKbStr, LatexBll.textFont);
                    dataList.AddRange(meta.mLatexDataList);
                }
                
                // Chinese and English questions are fetched after the LaTeX step; their computed
                // LatexData stays on meta.mLatexDataList but is never queued.
                if (meta.eSubject == Subject.CHINESE || meta.eSubject == Subject.ENGLISH)
                {
                    meta.GetImage(false);//下载题目，同时处理题目中的图片
                }
                result.type = BaseResultType.Success;

                // Success is already set, so returning here still reports the item as done.
                if (this.isNeedToPreloadLatexData == false)
                {
                    return;
                }
                if (meta.eSubject != Subject.CHINESE && meta.eSubject != Subject.ENGLISH)
                {
                    // Queued LatexData items come back through DoWork to GenerateLatexRelate, so
                    // one question fans out into one render or download job per entry.
                    dataList.ForEach(p => { Enqueue(p); });
                    
                }

               
            }
            catch (ThreadAbortException exTrd)
            {
                // The abort is recorded before the runtime re-raises the ThreadAbortException at
                // the end of this catch block.
                result.type = BaseResultType.Abort;
                YxBase.Log.YxLogger.Error(string.Format("LatexDataMultiTask DoWork异常:{0}" + exTrd.Message, exTrd));
            }
            catch (Exception exOuter)
            {
                YxBase.Log.YxLogger.Error(string.Format("【ERROR】GenerateDownLoadLessonImgMetaTask：{0}" + exOuter.Message, exOuter));
                result.type = BaseResultType.OtherException;
            }
        }
        /// <summary>
        /// Produces the local image file for one LatexData. When that file already exists,
        /// result.type stays as it came in.
        /// </summary>
        private void GenerateLatexRelate(LatexData meta, ref BaseResult result)
        {
            if (meta == null)
            {
                result.type = BaseResultType.OtherException;
                return;
            }
            try
            {
                if (string.IsNullOrEmpty(meta.ImgLocalPath))
                {
                    // A missing path gets a unique .jpg name under g_TmpdataRootPath, written back
                    // onto the item.
                    meta.ImgLocalPath = Path.Combine(SysSettingBll.g_TmpdataRootPath, Guid.NewGuid().ToString() + ".jpg");
                }
                if (File.Exists(meta.ImgLocalPath) == true)
                {
                    return;
                }
                if (meta.dataType == DataStringType.Latex)
                {
                    // Latex text is rendered to a bitmap and saved, and the bitmap is disposed
                    // only after saving.
                    System.Drawing.Image img = fmath.controls.MathMLFormulaControl.generateBitmapFromLatex(meta.strVal);
                    FileHelper.SafetySaveImg(img, meta.ImgLocalPath);
                    if (img != null) img.Dispose();
                }
                else if (meta.dataType == DataStringType.Img)
                {
                    // Img entries are downloaded from ImgUrl into memory and then saved; the using
                    // disposes the stream even if saving throws.
                    using (Stream fs = Utility.DownLoadFileToMemoryStream(meta.ImgUrl))
                    {
                        FileHelper.SafetySaveFile(fs, meta.ImgLocalPath);
                    }
                }
                // Any other dataType writes nothing yet still reports Success.
                result.type = BaseResultType.Success;
            }
            catch (ThreadAbortException exTrd)
            {
                result.type = BaseResultType.Abort;
                LogManager.WriteInfo(string.Format("LatexDataMultiTask DoWork异常:{0}" + exTrd.Message, exTrd));
            }
            catch
            {
                // Other failures are reported without being logged.
                result.type = BaseResultType.OtherException;
            }
        }
    }
}
