using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace lorveVio
{
    public class Audio : Form
    {
        //Windows消息常量定义
        private const int WM_APP = 0x8000;
        /// <summary>
        /// WM_APP-based so it cannot collide with system messages sent to this form.
        /// </summary>
        private const int WM_GRAPHNOTIFY = WM_APP + 1;

        //MediaEvent常量定义
        private const int EC_COMPLETE = 0x01;//媒体播放完毕

        //媒体状态
        //媒体播放状态：停止，暂停，播放
        private int mediaStatus;//1，2，3

        //媒体总长度，已播放长度，
        //采用秒为单位
        private double mediaDuration;
        private double mediaCurPos;

        //Audio volume value
        //系数：mediaVolum=vol*50
        private int mediaVolum;

        //DirectShow接口指针
        private QuartzTypeLib.FilgraphManager objMedia;
        private QuartzTypeLib.IBasicAudio volMedia;
        private QuartzTypeLib.IMediaControl ctlMedia;
        private QuartzTypeLib.IMediaPosition posMedia;
        private QuartzTypeLib.IMediaEventEx eexMedia;

        #region//构造和析构方法
        /// <summary>
        /// 构造函数
        /// </summary>
        public Audio()
        {
        }
        #endregion
        #region//清除媒体状态
        /// <summary>
        /// 清除缓存
        /// </summary>
        private void clearUp()
        {
            // Play, Pause, Stop and Seek call the interfaces without null checks, so they must not
            // run after clearUp until a load succeeds.
            if (ctlMedia != null)
            {
                ctlMedia.Stop();
            }

            //---------------------------------------------------
            mediaStatus = 1;//Stop

            mediaDuration = 0;
            mediaCurPos = 0;

            //------------------------------------------------
            //释放接口指针

            if (eexMedia != null)
            {
                // The notify window is detached before the interfaces are dropped, so no
                // WM_GRAPHNOTIFY arrives for a released graph.
                eexMedia.SetNotifyWindow(0, 0, 0);
            }
            // The graph is released at once, so it lets go of its file; the other four are casts
            // of the same object.
            if (objMedia != null && Marshal.IsComObject(objMedia)) Marshal.ReleaseComObject(objMedia);
            if (ctlMedia != null) ctlMedia = null;
            if (volMedia != null) volMedia = null;
            if (posMedia != null) posMedia = null;
            if (eexMedia != null) eexMedia = null;
            if (objMedia != null) objMedia = null;
        }

        /// <summary>
        /// 关闭媒体文件
        /// </summary>
        public void CloseMedia()
        {
            clearUp();
        }
        #endregion

        #region//媒体控制方法
        /// <summary>
        /// 加载媒体文件函数
        /// </summary>
        /// <param name="mediaFileName">媒体文件名</param>
        /// <param name="run">加载后是否自动播放</param>
        public void RenderMedia(string mediaFileName,bool run)
        {
            //清除缓存
            clearUp();

            //-----------------------------------------------
            //采用DirectShow   
            //DirectShow方法
            try
            {
                // Each load builds a new filter graph; clearUp has already dropped the previous
                // one.
                objMedia = new QuartzTypeLib.FilgraphManagerClass();
                //加载文件流
                objMedia.RenderFile(mediaFileName);

                //---------------------------------------------
                //source filter 接口查询
                volMedia = objMedia as QuartzTypeLib.IBasicAudio;
                // All four interfaces are obtained from the same graph object; the casts below
                // assume each one is present.
                posMedia = objMedia as QuartzTypeLib.IMediaPosition;
                ctlMedia = objMedia as QuartzTypeLib.IMediaControl;
                eexMedia = objMedia as QuartzTypeLib.IMediaEventEx;

                //设置消息反馈窗体句柄handle
                eexMedia.SetNotifyWindow((int)this.Handle, WM_GRAPHNOTIFY, 0);

                //-----------------------------------------------------
                //初始化播放状态
                mediaStatus = 1;//Stop

                //-----------------------------------

                mediaDuration = posMedia.Duration;

                //Set audio volum
                //设置系数：vol=mediaVolum/50
                volMedia.Volume = mediaVolum;

                //是否自动播放
                if (run) Play();
            }
            catch
            {
                // On any load failure the state goes back to Stop with zero length, and the
                // interfaces go back to null.
                MessageBox.Show("Error loding media file!");
                clearUp();
            }
        }

        /// <summary>
        /// 播放
        /// </summary>
        public void Play()
        {
            //使用DirectShow
            ctlMedia.Run();

            //---------
            mediaStatus = 3;//Play
        }

        /// <summary>
        /// 暂停
        /// </summary>
        public void Pause()
        {
            //DirectShow
            ctlMedia.Pause();

            //--------------
            mediaStatus = 2;
        }

        /// <summary>
        /// 停止
        /// </summary>
        public void Stop()
        {
            // A DirectShow Stop keeps the position, so it is reset to 0 here to make Stop differ
            // from Pause.
            ctlMedia.Stop();
            posMedia.CurrentPosition = 0;

            //----------------------------
            mediaStatus = 1;//停止
        }

        /// <summary>
        /// 前后定位
        /// </summary>
        /// <param name="posTar">目标位置，时间单位，秒</param>
        public void Seek(int posTar)
        {
            //目标定位
            posMedia.CurrentPosition = posTar;
        }
        #endregion
        #region//窗体过程
        /// <summary>
        /// Windows消息处理过程
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // Graph events arrive as this custom message; every pending event is drained in one
            // pass, because one message may stand for several queued events.
            if (m.Msg == WM_GRAPHNOTIFY)
            {
                try
                {
                    while (true)
                    {
                        int evCode;//事件代码
                        int param1;//事件参数
                        int param2;//事件参数

                        // With a zero timeout GetEvent throws once the queue is empty, which is
                        // the only way out of this loop; the empty catch below relies on that.
                        eexMedia.GetEvent(out evCode, out param1, out param2, 0);
                        // Event parameters must be freed for every event taken, including ones
                        // that are ignored.
                        eexMedia.FreeEventParams(evCode, param1, param2);//释放事件参数

                        //播放完毕
                        if (evCode == EC_COMPLETE)
                        {
                            // End of stream rewinds to the start and reports Stop, so a later Play
                            // starts again from the beginning.
                            ctlMedia.Stop();

                            //---------
                            posMedia.CurrentPosition = 0;
                            mediaStatus = 1;//停止  
                        }
                    }
                }
                catch (Exception)
                {
                    //无更多事件时退出
                }

            }

            // Every message, including the graph notification, still goes to the base form
            // procedure.
            base.WndProc(ref m);
        }

        /// <summary>
        ///  format timespan
        /// </summary>
        private string getLengthWithFormat(int len)
        {
            // Splits whole seconds into hh:mm:ss, e.g. 3725 gives 1, 2, 5, shown as "01:02:05".
            // Hours are not wrapped at 24.
            int hour;
            int minute;
            int second;

            hour = len / (60 * 60);
            minute = (len - hour * 3600) / 60;
            second = len - hour * 3600 - minute * 60;

            return string.Format(@"{0:D2}:{1:D2}:{2:D2}", hour, minute, second);
        }
        #endregion
        #region//属性
       
        /// <summary>
        /// 媒体播放状态
        /// 1-Stop,2-Pause,3-Play
        /// </summary>
        public int MediaStatus
        {
            get { return mediaStatus; }
        }

        /// <summary>
        /// 媒体总长度，单位：秒
        /// int型：seconds
        /// </summary>
        public int MediaDuration
        {
            // The fraction of a second is truncated, so a 59.9 s file reports 59.
            get { return (int)mediaDuration; }
        }

        /// <summary>
        /// 播放进度，单位：秒
        /// int型：seconds
        /// </summary>
        public int MediaCurPos
        {
            get
            {
                // The position is read live from the graph while one is loaded; otherwise the last
                // cached value is returned, which clearUp sets to 0.
                if (posMedia != null)
                    mediaCurPos = posMedia.CurrentPosition;
                return (int)mediaCurPos;
            }
        }

        /// <summary>
        /// 媒体总长度
        /// </summary>
        public string MediaDuration2
        {
            get
            {
                return getLengthWithFormat((int)mediaDuration);
            }
        }

        /// <summary>
        /// 播放进度
        /// </summary>
        public string MediaCurPos2
        {
            get
            {
                if (posMedia != null)
                    mediaCurPos = posMedia.CurrentPosition;

                return getLengthWithFormat((int)mediaCurPos);
            }
        }

        /// <summary>
        /// 音量
        /// </summary>
        public int MediaVol
        {
            get
            {
                // Stored as value*50 within IBasicAudio.Volume's range of -10000 to 0, so a get
                // returns the value last set between -200 and 0, e.g. -20 is stored as -1000. The
                // scale is hundredths of a decibel, where 0 is full volume.
                return mediaVolum / 50;
            }
            set
            {
                //Set Audio Volume

                mediaVolum = Math.Max(-10000, Math.Min(0, value * 50));
                // With no media loaded, the volume is only stored and then applied on the next
                // RenderMedia.
                if (volMedia != null)
                {
                    volMedia.Volume = mediaVolum;
                }

                //仅支持DirectShow
            }
        }
        #endregion
    }//class end
}//namespace end
