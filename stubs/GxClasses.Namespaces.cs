/* Stand-in for the GeneXus runtime (GxClasses), which no registry here serves: the namespaces that
   the generated files import and call nothing in. */
namespace GeneXus.Http.Client { }
namespace GeneXus.Http.Server { }
namespace GeneXus.WebControls { }
namespace GeneXus.XML { }
namespace GeneXus.Mail { }
namespace GeneXus.Notifications { }
namespace GeneXus.Web.Security { }
