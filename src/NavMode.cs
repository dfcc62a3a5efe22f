/*
 * Lists three navigation modes: third person, cockpit, or none.
 */
using UnityEngine;

public enum NavMode { Third, Cockpit, None };
