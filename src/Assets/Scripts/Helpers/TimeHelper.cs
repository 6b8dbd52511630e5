/*
 * Adds up the time passed in on each call and compares the running total with ControlTime in
 * seconds. Run fires each time the total reaches the threshold and then starts over. Stay and
 * StayTime only report whether the total is still within the threshold or already past it. All
 * three add to the same total, so calling more than one of them in an update counts that time
 * twice. Disable stops them and Enable restarts them, and both clear the total.
 */
using System;
using UnityEngine;
using Assets.Scripts.Helpers;

namespace Assets.Scripts.Helpers
{
    public class TimeHelper
    {
        public float ControlTime { get; set; }

        /// <summary>
        /// 总过时秒
        /// </summary>
        private float elapsedTotal = 0;

        private bool _Enabled;
        /// <summary>
        /// 定时器是否开可用
        /// </summary>
        public bool Enabled
        {
            get
            {
                return _Enabled;
            }
        }

        public TimeHelper()
        {
            _Enabled = true;
        }

        public TimeHelper(float controlTime)
        {
            ReSet(controlTime);
        }
        /// <summary>
        /// 重新设置计时器时间
        /// </summary>
        /// <param name="controlTime">时间</param>
        public void ReSet(float controlTime)
        {
            // ReSet keeps elapsedTotal, so time gathered earlier counts toward the new threshold.
            this.ControlTime = controlTime;
            _Enabled = true;
        }

        /// <summary>
        /// 运行
        /// </summary>
        /// <param name="elapsedTime"></param>
        /// <returns></returns>
        public bool Run(TimeSpan elapsedTime)
        {
            if (_Enabled)
            {
                elapsedTotal += (float)elapsedTime.TotalSeconds;
                // With ControlTime 1 and steps of 0.4 s the total goes 0.4, 0.8, 1.2, so the third
                // call returns true. The 0.2 s overshoot is dropped when the total resets to zero.
                if ((elapsedTotal >=  ControlTime))
                {
                    elapsedTotal = 0;
                    return true;
                }
            }
            return false;
        }


        public bool Stay(System.TimeSpan elapsedTime)
        {
            if (_Enabled)
            {
                elapsedTotal += (float)elapsedTime.TotalSeconds;
                if (elapsedTotal <= ControlTime)
                {
                    return true;
                }
            }
            return false;
        }

        public bool StayTime(System.TimeSpan elapsedTime)
        {
            if (_Enabled)
            {
                elapsedTotal += (float)elapsedTime.TotalSeconds;
                if (elapsedTotal >= ControlTime)
                {
                    return true;
                }
            }
            return false;
        }

        public  void Disable()
        {
            elapsedTotal = 0;
            _Enabled = false;
        }

        public  void Enable()
        {
            elapsedTotal = 0;
            _Enabled = true;
        }
    }
}
