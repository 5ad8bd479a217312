/*
 * SuperMap.IS.EditManager.js: client script of part 034's map controls, which the map control includes.
 * Written for the part: no control's rendered script and no other script calls into it, so it
 * holds only its namespace.
 */
SuperMap.IS.EditManager = SuperMap.IS.EditManager || {};
