/*
 * Joins one bundle loader with the loaders of its dependencies into a single result that completes
 * only when all of them have. It registers itself on every loader's callback, and each callback
 * checks whether the whole set is now done before raising this result's callbacks. Result is the
 * main loader's bundle; the dependencies affect only progress, completion and error.
 */
using System;
using System.Collections.Generic;

namespace Albenor.Commons.Bundles
{
    public class FullLoaderResult : AsyncResult<Bundle>
    {
        private BundleLoader main;
        private List<BundleLoader> dependencies;
        /// <summary>
        /// Set to true once every loader has been seen done, so later IsDone reads skip the scan.
        /// </summary>
        private bool done;

        public FullLoaderResult(BundleLoader main, List<BundleLoader> dependencies)
        {
            this.main = main;
            this.dependencies = dependencies;

            this.main.OnCallback(OnCallback);
            foreach (var item in this.dependencies)
            {
                item.OnCallback(OnCallback);
            }
        }

        public override Bundle Result
        {
            get { return main.Result; }
        }

        public override float Progress
        {
            get
            {
                if (IsDone)
                {
                    return 1.0f;
                }
                // A plain average: main at 1.0 with two dependencies at 0.5 and 0.0 gives 1.5 / 3
                // = 0.5.
                float result = main.Progress;
                float count = 1.0F;
                foreach (var item in dependencies)
                {
                    result += item.Progress;
                    count++;
                }
                return result / count;
            }
        }

        public override string Error
        {
            get
            {
                // No error is reported until every loader has finished. The main loader's error
                // takes priority; otherwise the first failing dependency in list order is
                // reported.
                if (!IsDone)
                {
                    return null;
                }
                if (!string.IsNullOrEmpty(main.Error))
                {
                    return main.Error;
                }
                var error = dependencies.Find(l => !string.IsNullOrEmpty(l.Error));
                if (error != null)
                {
                    return error.Error;
                }
                return null;
            }
        }

        public override bool IsDone
        {
            get
            {
                if (done)
                {
                    return true;
                }
                if (!main.IsDone)
                {
                    return false;
                }
                if (dependencies.Exists(loader => !loader.IsDone))
                {
                    return false;
                }
                done = true;
                return true;
            }
        }

        protected void OnCallback(IAsyncResult<Bundle> result)
        {
            // Callbacks that arrive before the whole set is complete do nothing.
            if (IsDone)
            {
                RaiseOnCallback();
            }
        }
    }
}
