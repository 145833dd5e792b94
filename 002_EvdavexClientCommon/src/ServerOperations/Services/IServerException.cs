/*
 * Wraps a failed server call: the underlying exception and message, a fault code and subcode, and
 * flags that classify the failure as offline, authentication, certificate or SMS, access, feature
 * or login errors.
 */
using System;
using System.ServiceModel;
using BLWebServices = SydaRel.EvdavexServices;

namespace Evdavex.Client.Common.ServerOperations.Services
{
	public interface IServerException
	{
		Exception Exception { get; }
		string Message { get; }
		BLWebServices.EvdavexFaultCode Code { get; set; }
		BLWebServices.EvdavexFaultCode SubCode { get; set; }
		bool IsServerOffline { get; }
		bool IsAuthenticationError { get; }
		bool IsCertificateOrSMSRequiredError { get; }
		bool IsAccessDeniedError { get; }
		bool IsFeatureNotSupportedError { get; }
		bool IsLoginFailedError { get; }
	}
}
