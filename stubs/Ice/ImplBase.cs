// Stand-in for the ERP framework's client base: it builds a WCF client channel for the contract
// from what its constructors are given, and holds the retry rules that the generated proxies
// follow.
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

namespace Brironix.ServiceModel.Channels
{
    public abstract class ImplBase<TContract> where TContract : class
    {
        private static readonly Dictionary<(Uri, string, ClientCredentials), ChannelFactory<TContract>> CachedFactories =
            new Dictionary<(Uri, string, ClientCredentials), ChannelFactory<TContract>>();

        private readonly ChannelFactory<TContract> _factory;

        private TContract _channel;

        private bool _callCompleted;

        protected ImplBase(Binding binding, Uri targetUri, EndpointIdentity identity)
            : this(binding, targetUri, null, identity)
        {
        }

        protected ImplBase(Binding binding, Uri targetUri, ClientCredentials cred, EndpointIdentity identity)
            : this(new EndpointAddress(targetUri, identity), binding, cred, false)
        {
        }

        /// <summary>
        /// With useCachedChannel, proxies to the same address over a binding of the same name
        /// with the same credentials share one channel factory.
        /// </summary>
        protected ImplBase(EndpointAddress address, Binding binding, ClientCredentials credentials, bool useCachedChannel)
        {
            if (!useCachedChannel)
            {
                _factory = CreateFactory(address, binding, credentials);
                return;
            }
            lock (CachedFactories)
            {
                var key = (address.Uri, binding.Name, credentials);
                if (!CachedFactories.TryGetValue(key, out _factory))
                {
                    _factory = CreateFactory(address, binding, credentials);
                    CachedFactories.Add(key, _factory);
                }
            }
        }

        /// <summary>Attempts left after the current one.</summary>
        public int RetryCount { get; set; }

        public virtual int OperationRetryCount
        {
            get { return 2; }
        }

        private static ChannelFactory<TContract> CreateFactory(EndpointAddress address, Binding binding, ClientCredentials credentials)
        {
            var factory = new ChannelFactory<TContract>(binding, address);
            if (credentials != null)
            {
                factory.Endpoint.EndpointBehaviors.Remove(typeof(ClientCredentials));
                factory.Endpoint.EndpointBehaviors.Add(credentials);
            }
            return factory;
        }

        /// <summary>Opens the factory, so that an error in it is raised once and not retried.</summary>
        protected void HandleContractInitCall(bool traceable)
        {
            lock (_factory)
            {
                if (_factory.State == CommunicationState.Created)
                {
                    _factory.Open();
                }
            }
        }

        /// <summary>The channel for this attempt: a new one when none is left from the last.</summary>
        protected TContract HandleContractBeforeCall()
        {
            _callCompleted = false;
            return _channel ??= _factory.CreateChannel();
        }

        protected bool HandleContractAfterCall(bool traceable)
        {
            _callCompleted = true;
            return true;
        }

        /// <summary>Drops the channel of an attempt that failed, so the next gets a fresh one.</summary>
        protected void HandleContractFinally(string methodName, string returnType, bool traceable)
        {
            if (!_callCompleted && _channel != null)
            {
                ((ICommunicationObject)_channel).Abort();
                _channel = null;
            }
        }

        protected int HandlePrepareForRetry()
        {
            return RetryCount - 1;
        }

        /// <summary>
        /// Only a communication error or a time-out is retried, and only while attempts are
        /// left; a fault that the service sent is never.
        /// </summary>
        protected bool ShouldRethrowNonRetryableException(Exception ex)
        {
            return ex is FaultException || !(ex is CommunicationException || ex is TimeoutException) || RetryCount <= 0;
        }

        protected void AddTraceReturnValue(string name, string type, string info, object value)
        {
            string text = value is DataSet dataSet ? dataSet.GetXml() : Convert.ToString(value);
            Trace.WriteLine($"{name} {type} {info}: {text}");
        }
    }
}
