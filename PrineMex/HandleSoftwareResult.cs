/*
 * Immutable record carrying three integer counts: Added, Updated and Deleted.
 */
namespace PrineMex;

public record HandleSoftwareResult(int Added, int Updated, int Deleted);
