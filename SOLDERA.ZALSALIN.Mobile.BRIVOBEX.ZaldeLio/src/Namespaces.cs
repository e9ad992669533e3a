// The usings of some DB files name these namespaces; nothing in them is used.
namespace SOLDERA.ZALSALIN.Mobile.Data.Models { }
namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.ViewModels { }
namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.Resources { }
