// Namespaces that files of src/ import and use nothing from (stand-ins for CSLA, lite and
// OpenExpressApp): each only has to exist.
namespace Csla.Serialization.Mobile { internal class NamespaceMarker { } }
namespace Csla.Core.FieldManager { internal class NamespaceMarker { } }
namespace Csla.Security { internal class NamespaceMarker { } }
namespace Csla.DataPortalClient { internal class NamespaceMarker { } }
namespace lite.Parsing { internal class NamespaceMarker { } }
namespace lite.Exceptions { internal class NamespaceMarker { } }
namespace lite.linq { internal class NamespaceMarker { } }
namespace lite.Engines { internal class NamespaceMarker { } }
namespace OpenExpressApp.Utility.Validation { internal class NamespaceMarker { } }
namespace OpenExpressApp.MetaModel { internal class NamespaceMarker { } }
namespace OpenExpressApp.Util { internal class NamespaceMarker { } }
