// Namespaces that the files name in using lines and that hold no type the code uses.
namespace DRARELOR.Platform.API.Bll { }
namespace DRARELOR.Platform.API.Common { }
namespace DRARELOR.Platform.API.Context { }
namespace DRARELOR.Platform.API.Exceptions { }
namespace DRARELOR.Platform.API.Logger { }
namespace DRARELOR.Platform.API.Serializer.Gw_Ap.Form { }
namespace DRARELOR.Platform.API.Gateway.Gw_AP.Attribute { }
namespace DRARELOR.Platform.API.Gateway.Net.Validators { }
namespace DRARELOR.Platform.API.Server.Basic.Response.Order { }
namespace DRARELOR.Platform.API.Server.Organization.QueryByArea { }
namespace DRARELOR.Platform.API.Server.OrganizeFinancialCenter.AuthorityOrganizeFinanciaCenterBatchGet { }
namespace DRARELOR.Platform.API.Server.Outlet.Basic.Response { }
