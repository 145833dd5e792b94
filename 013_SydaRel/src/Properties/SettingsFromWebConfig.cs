/*
 * Holds the transport settings for service clients, namely message size limits, proxy choice and
 * send and receive timeouts, and raises PropertyChanged whenever a property is set. Apply copies
 * these values onto a client's BasicHttpBinding and may also change the process-wide
 * WebRequest.DefaultWebProxy. Apply reads the values once, so a change made later does not reach a
 * binding that has already been configured.
 */
namespace SydaRel.Properties {
    using System;
    using System.ComponentModel;
    using System.Net;
    using System.ServiceModel;
    using SydaRel.EvdavexServices;
    
    // ReSharper disable ConvertConstructorToMemberInitializers
    
    public class SettingsFromWebConfig : ISettings, INotifyPropertyChanged
    {
        private long m_MaxReceivedContentSizeB;
        private long m_MaxReceivedMessageSizeB;
        private WebProxy m_Proxy;
        private TimeSpan m_ReceiveTimeout;
        private TimeSpan m_SendTimeout;
        private bool m_UseDefaultWebProxy;
        private bool m_UseHttpCookies;

        /// <summary>
        /// The fields not set here keep their type defaults: no explicit proxy, and the default web
        /// proxy is off.
        /// </summary>
        public SettingsFromWebConfig()
        {
            m_MaxReceivedContentSizeB = 40100000000000L;
            m_MaxReceivedMessageSizeB = 67108864L;
            m_SendTimeout = new TimeSpan(0, 10, 0);
            m_ReceiveTimeout = new TimeSpan(0, 10, 0);
            m_UseHttpCookies = true;
        }

        #region ISettings Members

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        public long MaxReceivedContentSizeB
        {
            get { return m_MaxReceivedContentSizeB; }
            set
            {
                m_MaxReceivedContentSizeB = value;
                NotifyPropertyChanged("MaxReceivedContentSizeB");
            }
        }

        public long MaxReceivedMessageSizeB
        {
            get { return m_MaxReceivedMessageSizeB; }
            set
            {
                m_MaxReceivedMessageSizeB = value;
                NotifyPropertyChanged("MaxReceivedMessageSizeB");
            }
        }

        public WebProxy Proxy
        {
            get
            {
                return m_Proxy;
            }
            set
            {
                m_Proxy = value;
                NotifyPropertyChanged("Proxy");
            }
        }

        public TimeSpan ReceiveTimeout
        {
            get
            {
                return m_ReceiveTimeout;
            }
            set
            {
                m_ReceiveTimeout = value;
                NotifyPropertyChanged("ReceiveTimeout");
            }
        }

        /// <summary>
        /// Timeout to send a message to the remote address. Default is 10 min.
        /// </summary>
        public TimeSpan SendTimeout
        {
            get
            {
                return m_SendTimeout;
            }
            set
            {
                m_SendTimeout = value;
                NotifyPropertyChanged("SendTimeout");
            }
        }

        /// <summary>
        /// Gets or sets the whether to use the default web proxy.
        /// </summary>
        /// <value>The web proxy usage flag.</value>
        /// <code>
        /// request.UseDefaultWebProxy = true; 
        /// </code>
        public bool UseDefaultWebProxy
        {
            get
            {
                return m_UseDefaultWebProxy;
            }
            set
            {
                m_UseDefaultWebProxy = value;
                NotifyPropertyChanged("UseDefaultWebProxy");
            }
        }

        public bool UseHttpCookies
        {
            get
            {
                return m_UseHttpCookies;
            }
            set
            {
                m_UseHttpCookies = value;
                NotifyPropertyChanged("UseHttpCookies");
            }
        }

        public void Apply<T>(ClientBase<T> clientBase) where T : class
        {
            // The "as" cast gives null for any other binding type, and that leads to the exception
            // below.
            var basicHttpBinding = clientBase.Endpoint.Binding as BasicHttpBinding;
            if (basicHttpBinding == null)
            {
                throw new InvalidOperationException("Settings are only applicable over basic http binding.");
            }

            basicHttpBinding.MaxReceivedMessageSize = MaxReceivedMessageSizeB;
            // Only an exact match on the IContentService contract gets the content limit, which
            // overwrites the message limit set just above. With the constructor defaults, 67108864
            // is replaced by the larger content value.
            if (typeof(T) == typeof(IContentService))
            {
                basicHttpBinding.MaxReceivedMessageSize = MaxReceivedContentSizeB;
            }

            // WebRequest.DefaultWebProxy is static, so this replaces the proxy for every request
            // in the process, not just for this client. It happens only when an explicit proxy is
            // given and the default proxy is not requested.
            if (!UseDefaultWebProxy && Proxy != null)
            {
                WebRequest.DefaultWebProxy = Proxy;
            }
            
            // This step changes global state too. It gives the current default proxy the network
            // credentials of the account the process runs as.
            if (UseDefaultWebProxy)
            {
                // http://stackoverflow.com/questions/4763655/proxy-set-by-webrequest-defaultwebproxy-not-used
                WebRequest.DefaultWebProxy.Credentials = CredentialCache.DefaultNetworkCredentials;
            }

            // An explicit proxy also sets the flag to true, because the step above installed it as
            // the default proxy. For example, with UseDefaultWebProxy false and Proxy set, the
            // binding ends up using that Proxy.
            basicHttpBinding.UseDefaultWebProxy = UseDefaultWebProxy || (Proxy != null);
            basicHttpBinding.ReceiveTimeout = ReceiveTimeout;
            basicHttpBinding.SendTimeout = SendTimeout;
        }

        /// <summary>
        /// Callers pass the property name as a string literal, so renaming a property means
        /// updating its literal as well.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
