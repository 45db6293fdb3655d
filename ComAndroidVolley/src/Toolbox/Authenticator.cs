/*
 * Exposes a Java authenticator type to C# as an interface, with a read-only token property and a
 * method that takes a token string to invalidate. Each member's Register attribute ties it to a
 * Java method and names a handler on IAuthenticatorInvoker.
 */
using System;
using Android.Runtime;

namespace Com.Android.Volley.Toolbox 
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.android.volley.toolbox']/interface[@name='Authenticator']"
	[Register ("com/android/volley/toolbox/Authenticator", "", "Com.Android.Volley.Toolbox.IAuthenticatorInvoker")]
	public interface IAuthenticator : IJavaObject, IDisposable
	{
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.android.volley.toolbox']/interface[@name='Authenticator']/method[@name='getAuthToken' and count(parameter)=0]"
		string AuthToken {
			// The JNI signature "()Ljava/lang/String;" means the Java getter takes no arguments
			// and returns a Java string, which surfaces here as a C# string.
			[Register ("getAuthToken", "()Ljava/lang/String;", "GetGetAuthTokenHandler:Com.Android.Volley.Toolbox.IAuthenticatorInvoker, Volley")]
			get;
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.android.volley.toolbox']/interface[@name='Authenticator']/method[@name='invalidateAuthToken' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("invalidateAuthToken", "(Ljava/lang/String;)V", "GetInvalidateAuthToken_Ljava_lang_String_Handler:Com.Android.Volley.Toolbox.IAuthenticatorInvoker, Volley")]
		void InvalidateAuthToken (string p0);
		
	}

}
