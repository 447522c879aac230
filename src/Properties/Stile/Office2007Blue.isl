<?xml version="1.0" encoding="utf-8"?>
<!-- Platzhalter für die AppStyling-Stilbibliothek Office2007Blue (steht für eine .isl-Datei der Steuerelement-Bibliothek).
     Der Stand-in StyleManager.Load(Stream) liest nur diese wenigen Farben. -->
<styleLibrary name="Office2007Blue">
  <color role="Background" value="#DFE9F5" />
  <color role="BackgroundGradient" value="#C4D8F0" />
  <color role="Border" value="#8DB2E3" />
  <color role="Text" value="#15428B" />
  <color role="Highlight" value="#FFD75A" />
</styleLibrary>
