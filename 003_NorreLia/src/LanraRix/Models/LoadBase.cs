/*
 * Provides the named base shared by Load and ShellLoad, adding no members of its own.
 */
namespace LanraRix.Models;

public class LoadBase : NamedElement;
