using System;
using Android.Runtime;

namespace Com.Android.Volley 
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.android.volley']/interface[@name='RetryPolicy']"
	[Register ("com/android/volley/RetryPolicy", "", "Com.Android.Volley.IRetryPolicyInvoker")]
	public interface IRetryPolicy : IJavaObject, IDisposable
	{
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.android.volley']/interface[@name='RetryPolicy']/method[@name='getCurrentRetryCount' and count(parameter)=0]"
		int CurrentRetryCount {
			// The Java getter getCurrentRetryCount surfaces here as a property. Its name and the
			// "()I" signature (no arguments, Java int) must match the Java method exactly.
			[Register ("getCurrentRetryCount", "()I", "GetGetCurrentRetryCountHandler:Com.Android.Volley.IRetryPolicyInvoker, Volley")]
			get;
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.android.volley']/interface[@name='RetryPolicy']/method[@name='getCurrentTimeout' and count(parameter)=0]"
		int CurrentTimeout {
			// The connector string names the handler and its type in the Volley assembly. Renaming
			// either breaks the lookup.
			[Register ("getCurrentTimeout", "()I", "GetGetCurrentTimeoutHandler:Com.Android.Volley.IRetryPolicyInvoker, Volley")]
			get;
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.android.volley']/interface[@name='RetryPolicy']/method[@name='retry' and count(parameter)=1 and parameter[1][@type='com.android.volley.VolleyError']]"
		[Register ("retry", "(Lcom/android/volley/VolleyError;)V", "GetRetry_Lcom_android_volley_VolleyError_Handler:Com.Android.Volley.IRetryPolicyInvoker, Volley")]
		void Retry (global::Com.Android.Volley.VolleyError p0);
		
	}

}
