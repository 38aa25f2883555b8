using System;
using System.ServiceModel;
using Erp.Tablesets;
using Brironix.ServiceModel.Channels;
using Ice;

namespace Erp.Proxy.BO
{
    /// <summary>
    /// Impl of: CompanyLicenseInfoSvc
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("ServiceGenerator", "3.2.700.0")]
    public class CompanyLicenseInfoImpl : ImplBase<Erp.Contracts.CompanyLicenseInfoSvcContract>
    {
        /// <summary>
        /// Constructor.  This signature should not be used as it may not result in a properly functioning service object. It exists only for advanced development scenarios.
        /// </summary>
        /// <param name="binding">WCF Service Binding</param>
        /// <param name="targetUri">URI address to connect to for service</param>
        /// <param name="identity">Endpoint Identity</param>
        public CompanyLicenseInfoImpl(System.ServiceModel.Channels.Binding binding, System.Uri targetUri, System.ServiceModel.EndpointIdentity identity = null)
                :
                    base(binding, targetUri, identity)
        {
        }

        /// <summary>
        /// Constructor.  Creates an instance of CompanyLicenseInfoImpl.
        /// </summary>
        /// <param name="binding">WCF Service Binding</param>
        /// <param name="targetUri">URI address to connect to for service</param>
        /// <param name="cred">Client credentials</param>
        /// <param name="identity">Endpoint Identity</param>
        public CompanyLicenseInfoImpl(System.ServiceModel.Channels.Binding binding, System.Uri targetUri, System.ServiceModel.Description.ClientCredentials cred, System.ServiceModel.EndpointIdentity identity = null)
                :
                    base(binding, targetUri, cred, identity)
        {
        }

        /// <summary>
        /// Constructor.  This signature should not be used as it may not result in a properly functioning service object. It exists only for advanced development scenarios.
        /// </summary>
        /// <param name="address">EndpointAddress address to connect to for service</param>
        /// <param name="binding">WCF Service Binding</param>
        /// <param name="credentials">Client Credentials</param>
        /// <param name="useCachedChannel">Create the channel from the channel cache?</param>
        public CompanyLicenseInfoImpl(System.ServiceModel.EndpointAddress address, 
            System.ServiceModel.Channels.Binding binding, 
            System.ServiceModel.Description.ClientCredentials credentials, 
            bool useCachedChannel)
                :
                    base(address, binding, credentials, useCachedChannel)
        {
        }
           
        /// <summary>
        /// Returns the company license information.
        /// </summary>
        public Erp.BO.CompanyLicenseInfoDataSet GetLicense()

        {
            // Prepares the contract before the first attempt. Each attempt then obtains the
            // channel through HandleContractBeforeCall.
            HandleContractInitCall(true);
               
            // Created once, outside the loop, so a caller always receives a non-null dataset, even
            // one left empty when the service returns null.
            Erp.BO.CompanyLicenseInfoDataSet returnObj = new Erp.BO.CompanyLicenseInfoDataSet();
            // The loop runs until the counter drops below zero, so it makes up to
            // OperationRetryCount + 1 attempts in all if HandlePrepareForRetry decrements by one.
            // With a count of 2, that is 3 attempts.
            RetryCount = OperationRetryCount;
            while (RetryCount >= 0)
            {
                try
                {
                        
                    global::Erp.Tablesets.CompanyLicenseInfoTableset tmp = HandleContractBeforeCall().GetLicense();
                    // When this returns false, the call is not treated as done. Control falls
                    // through to the retry preparation instead of breaking out.
                    if (HandleContractAfterCall(true))
                    {
                        if (tmp != null)
                        {
                            // Copies the result into the dataset made before the loop, so the
                            // returned object is the same instance on every attempt.
                            global::Ice.DatasetAdapter.Copy(tmp, returnObj);
                        }
                        if ((global::Ice.Diagnostics.DataTracer.TraceVerbose && global::Ice.Diagnostics.DataTracer.ReturnDataVerbose))
                        {
                            // Traces a copy of the dataset, so the trace does not hold the
                            // instance handed back to the caller.
                            AddTraceReturnValue("returnDS", "Erp.BO.CompanyLicenseInfoDataSet", "", returnObj.Copy());
                        }
                        break;
                    }
                }
                catch (Exception ex)
                {
                    // Non-retryable errors propagate at once. Any other exception is swallowed and
                    // the loop retries.
                    if (ShouldRethrowNonRetryableException(ex))
                    {
                        throw;
                    }
                }
                finally
                {
                    // Runs on every attempt, whether it succeeds, throws or is retried.
                    HandleContractFinally("GetLicense", "Erp.Tablesets.CompanyLicenseInfoTableset", true);
                }
                // Only reached when an attempt has not broken out of the loop. The value returned
                // here decides whether another attempt follows.
                RetryCount = HandlePrepareForRetry();
            }
    	    return returnObj;
       }
    }
}
