// The generated asset pages class imports this namespace, as its site's web.config did;
// nothing is used from it.
namespace Ralvorix.Methods { }
