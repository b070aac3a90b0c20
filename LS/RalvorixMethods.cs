// The generated asset pages class (003) imports this namespace, as its site's web.config did;
// nothing is used from it.
namespace Ralvorix.Methods { }
