/*
 * Provides shared, lazily created service instances that work at run time, where they come from
 * the dependency container, and in the designer, where resolving them can throw. Each property
 * checks its static field and, on first read, resolves the service through ServiceLocator and
 * caches it. Except for ApplicationHelperService, a failed resolution is caught and a local
 * default is built instead. Some fallbacks read other properties: ExceptionService reads
 * ExceptionHandlerProviders and LoggingService, and TranslationService reads SettingsService, so
 * one first read may create several services.
 */
namespace Evdavex.Client.Office.Core.DesignTimeWrapper
{
    using System.Collections.Generic;
    using Evdavex.Client.Common.Accessibility;
    using Evdavex.Client.Common.Services;
    using Evdavex.Client.Common.Setting;
    using Evdavex.Client.Office.Core.Accessibility;
    using Evdavex.Client.Office.Core.DependencyInjection;
    using Evdavex.Client.Office.Core.Setting;
    using Evdavex.Client.Office.Core.Translations;
    using Evdavex.Client.Tools;
    using Evdavex.Common;
    using Evdavex.DependencyInjection;
    using Evdavex.Globalization;
    using Evdavex.Provider;

    public static class DesignTime
    {
        /// <summary>
        /// Only the ServiceLocator getter uses this lock; the other lazy properties are not
        /// synchronized.
        /// </summary>
        private static readonly object SyncLock = new object();

        private static bool isTesting;

        private static IServiceLocator serviceLocator;

        private static IApplicationHelperService applicationHelperService;

        private static ILoggingService loggingService;

        private static IExceptionHandleService exceptionService;

        private static IEnumerable<IExceptionHandlerProvider> exceptionHandlerProviders;

        private static ITranslationService translationService;

        private static IAccessibilityService accessibilityService;

        private static ISettingsService settingsService;

        public static bool IsTesting
        {
            get
            {
                return isTesting;
            }

            set
            {
                isTesting = value;
            }
        }

        public static IServiceLocator ServiceLocator
        {
            get
            {
                // The outer null check skips the lock once the locator is set. The inner check
                // stops two threads that both saw null from assigning twice.
                if (serviceLocator == null)
                {
                    lock (SyncLock)
                    {
                        if (serviceLocator == null)
                        {
                            serviceLocator = DependencyContainer.Instance;
                        }
                    }
                }

                return serviceLocator;
            }

            // Replacing the locator affects only services not yet cached, because each property
            // asks ServiceLocator only while its own field is null.
            internal set
            {
                serviceLocator = value;
            }
        }

        public static IApplicationHelperService ApplicationHelperService
        {
            get
            {
                // Reading the field into a local once means the value returned is the one this
                // call read or resolved, even if another thread assigns the field meanwhile.
                var service = applicationHelperService;
                if (service == null)
                {
                    // There is no catch here, so a failed resolution reaches the caller, nothing
                    // is cached, and the next read tries again.
                    service = ServiceLocator.GetInstance<IApplicationHelperService>();
                    applicationHelperService = service;
                }

                return service;
            }
        }

        public static ILoggingService LoggingService
        {
            get
            {
                // Without a lock, two threads reading this together for the first time may both
                // resolve, and the later assignment is the one kept.
                if (loggingService == null)
                {
                    try
                    {
                        loggingService = ServiceLocator.GetInstance<ILoggingService>();
                    }
                    catch
                    {
                        // This catch is necessary when we are in the designer.
                        loggingService = new DesignTimeLoggingService();
                    }
                }

                return loggingService;
            }
        }

        public static IExceptionHandleService ExceptionService
        {
            get
            {
                if (exceptionService == null)
                {
                    try
                    {
                        // If resolution throws, the fallback reads ExceptionHandlerProviders and
                        // LoggingService, which resolve or fall back first. In the designer, all
                        // three then end up as local defaults.
                        exceptionService = ServiceLocator.GetInstance<IExceptionHandleService>();
                    }
                    catch
                    {
                        // This catch is necessary when we are in the designer.
                        exceptionService = new ExceptionHandleService(
                            ExceptionHandlerProviders, LoggingService);
                    }
                }

                return exceptionService;
            }
        }

        public static IEnumerable<IExceptionHandlerProvider> ExceptionHandlerProviders
        {
            get
            {
                if (exceptionHandlerProviders == null)
                {
                    try
                    {
                        // The sequence is cached exactly as the locator returns it. On failure,
                        // the fallback holds one provider, which is built on LoggingService.
                        exceptionHandlerProviders = ServiceLocator.GetAllInstances<IExceptionHandlerProvider>();
                    }
                    catch
                    {
                        // This catch is necessary when we are in the designer.
                        exceptionHandlerProviders = new List<IExceptionHandlerProvider>
                        {
                            new LoggingServiceExceptionHandlerProvider(LoggingService)
                        };
                    }
                }

                return exceptionHandlerProviders;
            }
        }

        public static ITranslationService TranslationService
        {
            get
            {
                if (translationService == null)
                {
                    try
                    {
                        // If resolution throws, the fallback is built on SettingsService, so
                        // reading this property may also create and cache the settings service.
                        translationService = ServiceLocator.GetInstance<ITranslationService>();
                    }
                    catch
                    {
                        // This catch is necessary when we are in the designer.
                        translationService = new Translations.TranslationService(SettingsService);
                    }
                }

                return translationService;
            }
        }

        public static IAccessibilityService AccessibilityService
        {
            get
            {
                if (accessibilityService == null)
                {
                    try
                    {
                        // On failure a local AccesibilityService is used and cached, so later
                        // reads never retry the locator.
                        accessibilityService = ServiceLocator.GetInstance<IAccessibilityService>();
                    }
                    catch
                    {
                        // This catch is necessary when we are in the designer.
                        accessibilityService = new AccesibilityService();
                    }
                }

                return accessibilityService;
            }
        }

        public static ISettingsService SettingsService
        {
            get
            {
                if (settingsService == null)
                {
                    try
                    {
                        // If resolution throws, the fallback receives null as its first argument
                        // and a new DateTimeService. That instance is cached for the rest of the
                        // process and is also used by the TranslationService fallback.
                        settingsService = ServiceLocator.GetInstance<ISettingsService>();
                    }
                    catch
                    {
                        // This catch is necessary when we are in the designer.
                        settingsService = new SettingsService(null, new DateTimeService());
                    }
                }

                return settingsService;
            }
        }
    }
}
