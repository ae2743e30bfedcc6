/*
 * Tracks a download's total and received byte counts and derives progress and a speed figure from
 * them. Init must be called first to set the total and seed two timing samples; each Update then
 * records the new count. Timestamps are treated as milliseconds. Speed is measured against an
 * older sample: once at least 1000 ms have passed since the newer sample, the newer one becomes
 * the older and the current point becomes the newer.
 */
using System;

namespace Albenor.Commons.Bundles
{
    public class DownloadAsyncResult<T> : AsyncResult<T>
    {
        private long totalLength;
        private long downloadedLength;

        /// <summary>
        /// A value of -1 marks that no sample exists yet; Init replaces both pairs.
        /// </summary>
        private long lastTime = -1;
        private long lastValue = -1;

        private long lastTime2 = -1;
        private long lastValue2 = -1;
        private float speed;


        public DownloadAsyncResult()
            : base()
        {

        }

        public virtual void Init(long total, long downloaded)
        {
            totalLength = total;
            downloadedLength = downloaded;

            lastTime = TimeConvert.ToUnixTimestamp(DateTime.UtcNow);
            lastValue = downloadedLength;

            lastTime2 = lastTime;
            lastValue2 = lastValue;
        }

        public virtual void Update(long length)
        {
            downloadedLength = length;

            var current = TimeConvert.ToUnixTimestamp(DateTime.UtcNow);
            if (current - lastTime >= 1000)
            {
                lastTime2 = lastTime;
                lastValue2 = lastValue;

                lastTime = current;
                lastValue = downloadedLength;
            }

            // For example, if the older sample was taken 1500 ms ago at 200,000 bytes and 500,000
            // bytes have now arrived, t is 1.5 s and speed is 300,000 / 1.5 = 200,000 bytes per
            // second.
            var t = (current - lastTime2) / 1000.0f;
            speed = (downloadedLength - lastValue2) / t;
        }

        public override float Progress
        {
            get
            {
                // An unknown or zero total reports 0 instead of dividing by zero.
                if (totalLength <= 0)
                {
                    return 0.0F;
                }
                return (float)downloadedLength / totalLength;
            }
        }

        /// <summary>
        /// Units are binary: 3,145,728 bytes in MB gives 3.0. BYTE and any other unit return the
        /// raw count.
        /// </summary>
        public virtual float GetTotalLength(UNIT unit = UNIT.BYTE)
        {
            switch (unit)
            {
                case UNIT.KB:
                    return totalLength / 1024.0f;
                case UNIT.MB:
                    return (float)(totalLength / (1024 * 1024.0));
                case UNIT.GB:
                    return (float)(totalLength / (1024 * 1024 * 1024.0));
                default:
                    break;
            }
            return totalLength;
        }

        public virtual float GetDownloadedLength(UNIT unit = UNIT.BYTE)
        {
            switch (unit)
            {
                case UNIT.KB:
                    return downloadedLength / 1024.0f;
                case UNIT.MB:
                    return (float)(downloadedLength / (1024 * 1024.0));
                case UNIT.GB:
                    return (float)(downloadedLength / (1024 * 1024 * 1024.0));
                default:
                    break;
            }
            return downloadedLength;
        }

        public virtual float GetSpeed(UNIT unit = UNIT.BYTE)
        {
            // A finished result reports zero speed whatever the last sample was.
            if (IsDone)
            {
                return 0;
            }
            switch (unit)
            {
                case UNIT.KB:
                    return speed / 1024.0f;
                case UNIT.MB:
                    return (float)(speed / (1024 * 1024.0));
                case UNIT.GB:
                    return (float)(speed / (1024 * 1024 * 1024.0));
                default:
                    break;
            }
            return speed;
        }
    }
}
