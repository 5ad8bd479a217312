/*
 * Stand-in for AtlasCompat_0.08.js, the outside browser-compatibility script that part 034's map
 * controls include first. Written from its callers, part 034's client scripts: only the calls they
 * make, namespaces and delegates.
 */
var Type = window.Type || {};

// Makes the dotted namespace ("SuperMap.IS") as nested objects of the window.
Type.registerNamespace = function (name) {
	var scope = window, parts = name.split('.');
	for (var i = 0; i < parts.length; i++)
		scope = scope[parts[i]] = scope[parts[i]] || {};
	return scope;
};

// A function that calls the method on the instance.
Function.createDelegate = function (instance, method) {
	return function () { return method.apply(instance, arguments); };
};
