/*
 * Joins several requested bundle loaders and their dependency loaders into one result that
 * completes when all of them have finished. The constructor drops dependencies that are also
 * requested bundles or that repeat, so each such loader is counted once in progress and subscribed
 * once. Each loader callback checks the whole set and raises this result's callbacks once
 * everything is done.
 */
using System;
using System.Collections.Generic;

namespace Albenor.Commons.Bundles
{
    public class MutilLoaderResult : AsyncResult<Bundle[]>
    {
        private List<BundleLoader> bundls = new List<BundleLoader>();
        private List<BundleLoader> dependencies = new List<BundleLoader>();
        private bool done;

        public MutilLoaderResult(List<BundleLoader> bundls, List<BundleLoader> dependencies)
        {
            // The requested loaders are copied as given, duplicates included.
            this.bundls.AddRange(bundls);
            foreach (var item in dependencies)
            {
                // For example, requested [A, B] with dependencies [B, C, C] leaves the dependency
                // list as [C].
                if (!this.bundls.Contains(item) && !this.dependencies.Contains(item))
                {
                    this.dependencies.Add(item);
                }
            }

            foreach (var item in this.bundls)
            {
                item.OnCallback(OnCallback);
            }

            foreach (var item in this.dependencies)
            {
                item.OnCallback(OnCallback);
            }
        }

        public override Bundle[] Result
        {
            get
            {
                // The loaders themselves are returned as Bundle values through array covariance,
                // in request order; dependencies are not included.
                Bundle[] bundles = bundls.ToArray();
                return bundles;
            }
        }

        public override float Progress
        {
            get
            {
                if (IsDone)
                {
                    return 1.0f;
                }
                // An unweighted average over requested and dependency loaders. With both lists
                // empty, IsDone is already true, so the division by zero is never reached.
                float count = 0.0F;
                float result = 0f;
                foreach (var item in bundls)
                {
                    result += item.Progress;
                    count++;
                }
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
                if (!IsDone)
                {
                    return null;
                }
                //有错误的报出来
                var error = bundls.Find(l => !string.IsNullOrEmpty(l.Error));
                if (error != null)
                {
                    return error.Error;
                }
                error = dependencies.Find(l => !string.IsNullOrEmpty(l.Error));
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
                // Set to true once every loader has been seen done, so later reads skip both
                // scans.
                if (done)
                {
                    return true;
                }
                if (bundls.Exists(loader => !loader.IsDone))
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
            if (IsDone)
            {
                RaiseOnCallback();
            }
        }
    }
}
