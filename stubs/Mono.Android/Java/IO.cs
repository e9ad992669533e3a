// Stands in for java.io; the app only imports the namespace.
namespace Java.IO
{
	sealed class Placeholder
	{
	}
}
