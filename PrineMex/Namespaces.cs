// Namespaces that the service's files import and that hold nothing of this program.
namespace Ralvorix.Scanning.Extensions { }
