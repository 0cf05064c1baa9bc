/*
 * Declares None as a Load kind with no members of its own.
 */
namespace LanraRix.Models;

public class None : Load;
