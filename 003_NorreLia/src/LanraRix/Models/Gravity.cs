/*
 * Declares Gravity as a Load kind with no members of its own, so it carries only the inherited
 * load fields.
 */
namespace LanraRix.Models;

public class Gravity : Load;
