<?xml version="1.0" encoding="utf-8"?>
<!-- Platzhalter für die AppStyling-Stilbibliothek Office2010Blue (steht für eine .isl-Datei der Steuerelement-Bibliothek).
     Der Stand-in StyleManager.Load(Stream) liest nur diese wenigen Farben. -->
<styleLibrary name="Office2010Blue">
  <color role="Background" value="#E9EEF5" />
  <color role="BackgroundGradient" value="#CFDDEE" />
  <color role="Border" value="#9AB0CC" />
  <color role="Text" value="#1E395B" />
  <color role="Highlight" value="#FCE38C" />
</styleLibrary>
