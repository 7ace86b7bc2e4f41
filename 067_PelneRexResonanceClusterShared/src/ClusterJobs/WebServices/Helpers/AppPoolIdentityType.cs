// The identity type of an application pool, as the IIS commands name it: IIS's own type, which
// IIS10Commands assigns to ProcessModel.IdentityType.
global using AppPoolIdentityType = global::Microsoft.Web.Administration.ProcessModelIdentityType;
