/*
 * Callback that receives the new state as any enum value.
 */
using System;

public delegate void ChangeStateDelegate(Enum state);
