/*
 * Callback signature that passes System.EventArgs to a parent and returns nothing.
 */
namespace Welvatro.Data;

public delegate void NotifyParentDelegate(System.EventArgs e);
