/*
 * Declares a generic callback interface whose onResult receives one value constrained to Result.
 */
using Google.JarResolver;
using Com.Google.Android.Gms.Common.Api;
using UnityEngine;

namespace Com.Google.Android.Gms.Common.Api
{
	public interface ResultCallback<R> where R : Result 
	{
		void onResult(R arg_Result_1);
	}
}
