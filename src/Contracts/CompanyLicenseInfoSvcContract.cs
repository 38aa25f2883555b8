namespace Erp.Contracts
{
    using System;
    using Ice.Tablesets;
    using Ice.BO;
    using Ice;
    using Ice.Lib;
    using Ice.Lib.Searches;
    using Ice.Lib.Framework;
    using Ice.Lib.ExtendedProps;
    using System.ServiceModel;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("ServiceGenerator", "3.2.700.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="Erp:BO:CompanyLicenseInfo")]
    [Ice.UseIceSurrogateAttribute()]
    public interface CompanyLicenseInfoSvcContract : System.IDisposable
    {
        [System.ServiceModel.OperationContractAttribute(Name="GetLicense")]
        [System.ServiceModel.FaultContractAttribute(typeof(Ice.Common.EpicorFaultDetail))]
        Erp.Tablesets.CompanyLicenseInfoTableset GetLicense();
    }
}
