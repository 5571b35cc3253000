/*
 * Declares an interface whose implementers expose a Status through getStatus.
 */
using UnityEngine;
using Google.JarResolver;
using Com.Google.Android.Gms.Common.Api;

namespace Com.Google.Android.Gms.Common.Api
{
	public interface Result 
    {
		Status getStatus();
	}
}
