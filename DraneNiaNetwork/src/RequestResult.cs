/*
 * Holds a server reply's raw text with its ServerErrors code, which callers check before parsing.
 */
using System;

namespace DraneNiaNetwork
{
	public class RequestResult
	{
		public String resultJsonString;
		public ServerErrors resultCode;

		public RequestResult (String resultString, ServerErrors code)
		{
			resultJsonString = resultString;
			resultCode = code;
		}
	}
}
