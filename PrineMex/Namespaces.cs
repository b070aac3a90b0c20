// Namespaces that the given files import and that hold nothing of this program.
namespace Ralvorix.Scanning.Extensions { }
