/*
 * Callback signatures for Twitter request-token, access-token and tweet results, each reporting
 * success.
 */
using UnityEngine;

namespace Twitter
{	
	public delegate void RequestTokenCallback(bool success, RequestTokenResponse response);
	public delegate void AccessTokenCallback(bool success, AccessTokenResponse response);
	public delegate void PostTweetCallback(bool success);
	
}
