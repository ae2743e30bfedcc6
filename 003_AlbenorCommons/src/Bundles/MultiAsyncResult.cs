/*
 * Gathers any number of async results of one element type into a single array result. Completion
 * and error are computed from the parts on every read. A part still running when added gets a
 * callback that raises this result's callbacks once every part is done. The progress value eases
 * toward the true average instead of jumping to it.
 */
using System;
using System.Collections.Generic;

namespace Albenor.Commons.Bundles
{
    public class MultiAsyncResult<T> : AsyncResult<T[]>
    {
        private List<IAsyncResult<T>> list = new List<IAsyncResult<T>>();
        private float _progress;

        public MultiAsyncResult()
        {

        }

        public void Add(IAsyncResult<T> result)
        {
            list.Add(result);
            // Parts that are already done get no callback, so if only finished parts are added,
            // this result never raises callbacks, although IsDone still reads true.
            if (!result.IsDone)
            {
                result.OnCallback(r =>
                {
                    if (IsDone)
                    {
                        RaiseOnCallback();
                    }
                });
            }
        }

        public override T[] Result
        {
            get
            {
                List<T> result = new List<T>();
                foreach (var item in list)
                {
                    // Failed and null parts are dropped, so the array can be shorter than the
                    // number of parts added.
                    if (string.IsNullOrEmpty(item.Error) && item.Result != null)
                    {
                        result.Add(item.Result);
                    }
                }
                return result.ToArray();
            }
        }

        public override float Progress
        {
            get
            {
                // With no parts, the result counts as complete.
                if (list.Count <= 0)
                {
                    return 1f;
                }
                float result = 0F;
                float count = 0F;
                foreach (var item in list)
                {
                    result += item.Progress * 1.0f;
                    count++;
                }
                // Eases the reported value halfway toward the true average on each read. From 0
                // with a true average of 0.8, successive reads give 0.4, 0.6, 0.7, so the figure
                // depends on how often it is read.
                _progress = Lerp(_progress, count <= 0 ? 1f : result / count, 0.5f);
                return _progress;
            }
        }

        public override string Error
        {
            get
            {
                // Reports the first error in the order parts were added, even while other parts
                // are still running.
                foreach (var item in list)
                {
                    if (!string.IsNullOrEmpty(item.Error))
                    {
                        return item.Error;
                    }
                }
                return null;
            }
        }

        public override bool IsDone
        {
            get
            {
                foreach (var item in list)
                {
                    if (!item.IsDone)
                    {
                        return false;
                    }
                }
                return true;
            }
        }
    }
}
