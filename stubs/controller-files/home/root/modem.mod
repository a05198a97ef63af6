modem module (stand-in content)
