// The namespace LS.Helpers, which the package shares page imports; nothing of it is used yet.
namespace LS.Helpers
{
}
