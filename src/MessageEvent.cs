/*
 * Declares a handler signature taking a sender and plain event arguments.
 */
using DM.Library.Domain;
using System;

namespace RENRITIA.ScriptEditor
{
    public delegate void MessageEvent(object sender, EventArgs e);
}
