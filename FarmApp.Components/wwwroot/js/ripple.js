// Brief touch feedback: the touched element carries the "ripple" class for a moment.
// The feedback covers the whole element, so it is centred whether or not the caller asks for it.
function onRippleEffectTouchStartListener(event, centered) {
    const element = event.currentTarget;
    element.classList.add("ripple");
    setTimeout(() => element.classList.remove("ripple"), 300);
}
