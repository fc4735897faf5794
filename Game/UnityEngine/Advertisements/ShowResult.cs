/*
 * Lists three outcomes of showing an ad: failed, skipped or finished.
 */
using UnityEngine;

namespace UnityEngine.Advertisements
{
        public enum ShowResult
        {
            Failed,
            Skipped,
            Finished
		}
}
