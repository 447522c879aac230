<?xml version="1.0" encoding="utf-8"?>
<!-- Platzhalter für die AppStyling-Stilbibliothek Office2010BlueTS (steht für eine .isl-Datei der Steuerelement-Bibliothek).
     Der Stand-in StyleManager.Load(Stream) liest nur diese wenigen Farben. -->
<styleLibrary name="Office2010BlueTS">
  <color role="Background" value="#EDF2F8" />
  <color role="BackgroundGradient" value="#D5E2F1" />
  <color role="Border" value="#8FA9CA" />
  <color role="Text" value="#1E395B" />
  <color role="Highlight" value="#F9C64D" />
</styleLibrary>
