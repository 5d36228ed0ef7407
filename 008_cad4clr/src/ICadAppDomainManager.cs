/*
 * COM-visible interface that exposes InitializeNewDomain so a native host can call it.
 */
using System;
using System.Runtime.InteropServices;

namespace cad4clr
{
    [Guid("3076D2E6-D811-4202-8184-0911ADDDDB0E")]
    [ComVisible(true)]
    public interface ICadAppDomainManager
    {
        void InitializeNewDomain(AppDomainSetup appDomainInfo);
    }
}
