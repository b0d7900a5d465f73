/*
 * Keeps one ScoreIndexHintModel per index and posts its picture, analysis time and score to the
 * server. AddNewScoreModel opens a record with a start time and closes the one just below it by
 * setting its end time and posting that time. UpLoadInsertImgMeta makes sure a local image file
 * exists, then on a BackgroundWorker registers the picture with the teacher or student API. It
 * stores the returned id, raises ImgUploadDelegateCallBack, and for teachers sends any time or
 * score already waiting. The time and score posts run only for the teacher user type given to the
 * constructor, skip records that aren't ready, and set the posted flags only on success, so
 * CheckAllAndUploadAgain can retry the rest synchronously.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using BralaRio.SynerelApi;

namespace BralaRio.UtilityHelper
{
    public class TeacherScoreDataManager
    {
        /// <summary>
        /// This value, set by the constructor, gates the two Post methods. UpLoadInsertImgMeta uses
        /// its own utype argument instead.
        /// </summary>
        private UserType curUserType=UserType.teacher;
        /// <summary>
        /// The code passes the server picture id in the questionid parameter when it raises this.
        /// </summary>
        public delegate void ImgUploadDelegate(SynerelApi.LessonImgMeta meta,string questionid="");
        private ImgUploadDelegate ht;
        /// <summary>
        /// Uses the same compare-and-swap retry loop as the pen helper, so concurrent add and
        /// remove calls don't lose each other's changes.
        /// </summary>
        public event ImgUploadDelegate ImgUploadDelegateCallBack
        {
            add
            {
                ImgUploadDelegate tmp = ht;
                ImgUploadDelegate orginal;
                do
                {
                    orginal = tmp;
                    ImgUploadDelegate newvalue = (ImgUploadDelegate)Delegate.Combine(orginal, value);
                    tmp = System.Threading.Interlocked.CompareExchange(ref ht, newvalue, orginal);
                } while (tmp != orginal);
            }
            remove
            {
                ImgUploadDelegate tmp = ht;
                ImgUploadDelegate orginal;
                do
                {
                    orginal = tmp;
                    ImgUploadDelegate newvalue = (ImgUploadDelegate)Delegate.Remove(orginal, value);
                    tmp = System.Threading.Interlocked.CompareExchange(ref ht, newvalue, orginal);
                } while (tmp != orginal);
            }
        }

        #region 记忆器
        /// <summary>
        ///当前  index--载体  (顺序
        ///载体: 图片信息，解析时间信息，打分信息
        /// </summary>
        Dictionary<int, ScoreIndexHintModel> scoreHintModelDic;
        #endregion

        public TeacherScoreDataManager(UserType utype)
        {
            this.scoreHintModelDic = new Dictionary<int, ScoreIndexHintModel>();
            this.curUserType = utype;
        }

        #region 外界功能
        /// <summary>
        /// Drops every record by replacing the dictionary instead of clearing it.
        /// </summary>
        public void Reset()
        {
            this.scoreHintModelDic = new Dictionary<int, ScoreIndexHintModel>();
        }

        /// <summary>
        /// A record already at this index is replaced, so its picture id, times, score and posted
        /// flags are lost. The start time is taken in milliseconds from the current time.
        /// </summary>
        public ScoreIndexHintModel AddNewScoreModel(int indexItem)
        {
            ScoreIndexHintModel model = new ScoreIndexHintModel();
            model.index = indexItem;
            model.curImgSendTime = DateTime.Now;
            model.startTime = UtilityHelper.TimeHelper.GetTimeStampMs(DateTime.Now);
            if (!scoreHintModelDic.ContainsKey(indexItem))
            {
                scoreHintModelDic.Add(indexItem, model);
            }
            else
            {
                scoreHintModelDic[indexItem] = model;
            }



            // Only the index just below is closed. For example, when index 3 is added at 1000 ms
            // and index 2 has start 400 and end 0, index 2 gets end 1000 and is posted. If index 2
            // has no picture id yet, nothing is sent now, but the end time stays for a later post.
            if (scoreHintModelDic.ContainsKey(indexItem - 1))
            {
                if (scoreHintModelDic[indexItem - 1].endTime <= scoreHintModelDic[indexItem - 1].startTime)
                {
                    scoreHintModelDic[indexItem - 1].endTime = model.startTime;
                    //此时需要提交一次信息
                    PostCurIndexModelResoleTimeInfo(indexItem - 1);
                }
            }

            return model;
        }

        public ScoreIndexHintModel GetTargetModel(int index)
        {
            if (scoreHintModelDic.ContainsKey(index))
            {
                return scoreHintModelDic[index];
            }
            return null;
        }

        /// <summary>
        /// Returns quietly when the index has no record. The first meta's save path is kept, and
        /// later metas only refill it when the file has gone missing.
        /// </summary>
        public void UpLoadInsertImgMeta(LessonImgMeta meta, int indexItem,UserType utype)
        {
            if(!scoreHintModelDic.ContainsKey(indexItem))
            {
                return;
            }
            ScoreIndexHintModel curScoreModel = scoreHintModelDic[indexItem];
            if (curScoreModel == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(curScoreModel.localSavePath))
            {
                curScoreModel.localSavePath = meta.m_sLocalSaveFullPath;
            }
            //当保存的图片位置不存在时，重新保存一份，用于之后的切换页面时（未打分完毕则作为未打分完毕并提交的图片）的上传提交
            if (!File.Exists(curScoreModel.localSavePath))
            {
                // A new file with a GUID name under the temp root replaces the missing one. Its
                // image source is picked by image type: the answer image, the inserted face source
                // image, or the meta's own image.
                curScoreModel.localSavePath = Path.Combine(SysSettingBll.g_TmpdataRootPath, Guid.NewGuid().ToString() + ".jpg");
                if (meta.m_eImgType == SynerelApi.LessonImgType.PerfectAnswer)
                {
                    FileHelper.SafetySaveImg(meta.GetXbAnswerImage(false), curScoreModel.localSavePath, true);
                }
                else if (meta.m_eImgType == LessonImgType.Face && meta.insertImgMeta != null)
                {
                    FileHelper.SafetySaveImg(meta.insertImgMeta.srcImg, curScoreModel.localSavePath, true);
                }
                else
                {
                    FileHelper.SafetySaveImg(meta.GetImage(true), curScoreModel.localSavePath, true);
                }
            }

            // If saving failed and the file still doesn't exist, nothing is uploaded.
            if (File.Exists(curScoreModel.localSavePath))
            {
                BackgroundWorker _bkp = new BackgroundWorker();
                _bkp.DoWork += (object s, DoWorkEventArgs args) =>
                {
                    SynerelApi.UsedPictureInfo picInfo = new SynerelApi.UsedPictureInfo();
                    picInfo.afdId = Global.g_afdId;
                    // The send time comes from the record, which was stamped when AddNewScoreModel
                    // created it.
                    picInfo.sendTime = UtilityHelper.TimeHelper.GetTimeStampMs(curScoreModel.curImgSendTime);

                    // The branches are checked in order: knowledge point, face, any meta with a
                    // question object, then Kaofa knowledge point. So a Kaofa meta that has a
                    // questionObj takes the question branch.
                    if (meta.m_eImgType == SynerelApi.LessonImgType.KnowledgePoint)
                    {
                        picInfo.pictureFrom = 3;
                        picInfo.key = meta.key;
                        // Only type values 1 and 2 are copied; any other value leaves picInfo.type
                        // at its default.
                        if (meta.difineKnowledgeCardsObj.type == 1)
                        {
                            picInfo.type = 1;
                        }
                        else if (meta.difineKnowledgeCardsObj.type == 2)
                        {
                            picInfo.type = 2;
                        }
                        picInfo.id = meta.originId;
                    }
                    else if (meta.m_eImgType == SynerelApi.LessonImgType.Face)
                    {
                        picInfo.pictureFrom = 4;
                        picInfo.url = meta.m_sUrl;
                    }
                    else if (meta.questionObj != null)
                    {
                        picInfo.questionId = meta.questionObj.id;
                        picInfo.id = meta.originId;
                        picInfo.key = meta.key;
                        // Question types other than 1, 2 and 3 send ids and key but set no
                        // pictureFrom.
                        if (meta.questionObj.type == 1)
                        {
                            picInfo.pictureFrom = 1;
                            picInfo.type = 1;
                            picInfo.categoryId = meta.categoryId;
                        }
                        else if (meta.questionObj.type == 2)
                        {
                            picInfo.pictureFrom = 2;
                            picInfo.type = 2;
                        }
                        else if (meta.questionObj.type == 3)
                        {
                            picInfo.pictureFrom = 6;
                            picInfo.paperId = meta.questionObj.ixlanoQuestion.paperId;
                            picInfo.examId = meta.questionObj.ixlanoQuestion.examId;
                        }
                    }
                    else if (meta.m_eImgType == LessonImgType.KaofaKnowledgePoint)
                    {
                        picInfo.pictureFrom = 7;
                        picInfo.categoryName = string.IsNullOrEmpty(meta.CategoryStr) ? "" : meta.CategoryStr;
                        picInfo.categoryKnowledgeName = string.IsNullOrEmpty(meta.ShowTitle) ? "" : meta.ShowTitle;
                        picInfo.url = string.IsNullOrEmpty(meta.m_sUrl) ? "" : meta.m_sUrl;
                    }

                    // In local test mode, no request is made. A random GUID becomes the picture
                    // id, and only the teacher path raises the callback. Time and score are not
                    // posted.
                    if (Global.IsLocalTest)
                    {
                        curScoreModel.pictureid = Guid.NewGuid().ToString();

                        if (utype == SynerelApi.UserType.teacher)
                        {
                            if (ht != null)
                            {
                                ht(meta, curScoreModel.pictureid);  //测试版约等于TCP
                            }
                        }
                        return;
                    }
                    if (utype == SynerelApi.UserType.teacher)
                    {
                        HttpResponseResult reuslt = TeacherFlatApi.PostUsedPic(picInfo);
                        // The result object's runtime type must be exactly InfoModePicture; a
                        // subclass would not match.
                        if (reuslt.CurrentErrorType == HttpErrorType.Success && reuslt.finaleObj.GetType() == typeof(InfoModePicture))
                        {
                            InfoModePicture pic = (InfoModePicture)reuslt.finaleObj;
                            // The id must be stored before the posts below, because both readiness
                            // checks require a picture id.
                            curScoreModel.pictureid = pic.id;
                            //到这里已经可以把PIC传回给学生端了
                            if (ht != null)
                            {
                                ht(meta, curScoreModel.pictureid);  //测试版约等于TCP
                            }
                            //接着看是否需要再将解析时间或打分信息发送过去
                            PostCurIndexModelResoleTimeInfo(indexItem, false);
                            PostCurIndexModelScoreVal(indexItem, false);
                        }
                    }
                    else if (utype == SynerelApi.UserType.student || utype == SynerelApi.UserType.parent)
                    {
                        HttpResponseResult reuslt = FudaoBeApi.PostUsedPicture(picInfo);
                        if (reuslt.CurrentErrorType == HttpErrorType.Success && reuslt.finaleObj.GetType() == typeof(InfoModePicture))
                        {
                            InfoModePicture pic = (InfoModePicture)reuslt.finaleObj;
                            curScoreModel.pictureid = pic.id;
                        }
                    }

                    Console.WriteLine(string.Format("提交某个连线用到的PIC,afdId = {0},url:{1}", picInfo.afdId, picInfo.url));
                };
                _bkp.RunWorkerAsync();
            }
        }

        /// <summary>
        /// The payload is built before any worker starts, so it holds the values at call time. With
        /// usebg the call returns at once and the flag is set later on success. Without it the call
        /// blocks on the request. A failed request leaves hasPostTimeInfo false for a later retry.
        /// </summary>
        public void PostCurIndexModelResoleTimeInfo(int index,bool usebg=true)
        {
            if(this.curUserType!=UserType.teacher)
            {
                return;
            }
            if (!scoreHintModelDic.ContainsKey(index))
            {
                return;
            }
            if (scoreHintModelDic[index] == null)
            {
                return;
            }
            if (!scoreHintModelDic[index].CanPostTimeInfo())
            {
                return;
            }
            SynerelApi.CollectPicInfo resolvePicTime = scoreHintModelDic[index].GetCollectPicInfo();
            if (usebg)
            {
                BackgroundWorker _bkp = new BackgroundWorker();
                _bkp.DoWork += (object s, DoWorkEventArgs r) =>
                    {
                        SynerelApi.HttpResponseResult result = SynerelApi.TeacherFlatApi.PatchCollectTime(resolvePicTime);
                        if (result.CurrentErrorType == HttpErrorType.Success)
                        {
                            //提交成功
                            scoreHintModelDic[index].hasPostTimeInfo = true;
                        }
                    };
                _bkp.RunWorkerAsync();
            }
            else
            {
                SynerelApi.HttpResponseResult result = SynerelApi.TeacherFlatApi.PatchCollectTime(resolvePicTime);
                if (result.CurrentErrorType == HttpErrorType.Success)
                {
                    //提交成功
                    scoreHintModelDic[index].hasPostTimeInfo = true;
                }
            }
        }

        /// <summary>
        /// Same flow as the time post, but using the score patch and hasPostScoreInfo. Because
        /// CanPostSocreVal ignores that flag, calling this again after success sends the score
        /// again.
        /// </summary>
        public void PostCurIndexModelScoreVal(int index, bool usebg = true)
        {
            if (this.curUserType != UserType.teacher)
            {
                return;
            }
            if (!scoreHintModelDic.ContainsKey(index))
            {
                return;
            }
            if (scoreHintModelDic[index] == null)
            {
                return;
            }
            if (!scoreHintModelDic[index].CanPostSocreVal())
            {
                return;
            }
            SynerelApi.CollectPicInfo picinfo = scoreHintModelDic[index].GetCollectPicInfo();

            if (usebg)
            {
                BackgroundWorker _bkp = new BackgroundWorker();
                _bkp.DoWork += (object s, DoWorkEventArgs r) =>
                {
                    SynerelApi.HttpResponseResult result = SynerelApi.TeacherFlatApi.PatchCollectPicInfo(picinfo);
                    if (result.CurrentErrorType == HttpErrorType.Success)
                    {
                        //提交成功
                        scoreHintModelDic[index].hasPostScoreInfo = true;
                    }
                };
                _bkp.RunWorkerAsync();
            }
            else
            {
                SynerelApi.HttpResponseResult result = SynerelApi.TeacherFlatApi.PatchCollectPicInfo(picinfo);
                if (result.CurrentErrorType == HttpErrorType.Success)
                {
                    //提交成功
                    scoreHintModelDic[index].hasPostScoreInfo = true;
                }
            }
           
        }

        /// <summary>
        /// 切换页面到结算界面之前，检查是否有未提交完成的信息
        /// </summary>
        public void CheckAllAndUploadAgain()
        {
            // Each record is retried through the Post methods, so the user-type and readiness
            // checks still apply. Setting flags on models does not change the dictionary's keys,
            // so the enumeration stays valid.
            foreach (var item in this.scoreHintModelDic.Keys)
            {
                if (!scoreHintModelDic[item].hasPostTimeInfo)
                {
                    PostCurIndexModelResoleTimeInfo(item,false);//这里不存在并发操作时，不开线程方式上传，开线程不易于控制时间
                }

                if (!scoreHintModelDic[item].hasPostScoreInfo)
                {
                    PostCurIndexModelScoreVal(item,false);//这里不存在并发操作，不开线程方式上传，开线程不易于控制
                }
            }
        }
        #endregion
    }

}
