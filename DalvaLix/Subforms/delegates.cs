/*
 * Declares two sender-and-EventArgs delegate types for question events.
 */
using System;

namespace DalvaLix.Subforms
{
	public delegate void QuestionAnsweredHandler(object sender, EventArgs e);
    public delegate void QuestionAskedHandler(object sender, EventArgs e);
}
